using System.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Simple DTO Model for table [tbCurrency]
    /// </summary>
    #if REPEAT // built in Currency.Children.BilledPreviousYearsArrears-DonationRequest.cs
    [Table("tbCurrency", Schema = "dbo")]
    #endif
    public partial class Currency
    {
        // Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? currency_id => EntryID;
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string currency_name { get; set; }


        //Private fields for properties ----------------------------------------------
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CurrencyName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Code;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CurrencyMajor;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CurrencyMinor;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CurrencyMajorSymbol;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CurrencyMinorSymbol;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CurrencyMajorNameLong;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CurrencyMajorNameShort;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CurrencyMinorNameLong;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _CurrencyMinorNameShort;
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
        private int? _AddressCountryFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        private static string _TableNameStatic = global::A.OTWB.B(368037);

        public string _ModelName => global::A.OTWB.B(94898);

        public string _TableName => global::A.OTWB.B(367125);
        public string _SelectSQL => global::A.OTWB.B(367146);

        /// <summary>
        /// Override the ToString() method for more speedy representation 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");
        }

        /// <summary>
        /// Use this function to get json version for this class
        /// </summary>
        /// <param name="withParents">Whether or not to use models that this class is dependent on</param>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900)).Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604)).Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
        }

        /// <summary>
        /// Get URI prameter representation for this class
        /// </summary>
        /// <param name="withParents">Whether or not to use models that this class is dependent on</param>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return global::A.OTWB.B(8419) + (EntryID >= 1 ? global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461) : global::A.OTWB.B(15109)) + (!string.IsNullOrEmpty(CurrencyName) ? global::A.OTWB.B(279185) + CurrencyName + global::A.OTWB.B(6461) : global::A.OTWB.B(279220)) + (!string.IsNullOrEmpty(Code) ? global::A.OTWB.B(367205) + Code + global::A.OTWB.B(6461) : global::A.OTWB.B(367224)) + (!string.IsNullOrEmpty(CurrencyMajor) ? global::A.OTWB.B(367245) + CurrencyMajor + global::A.OTWB.B(6461) : global::A.OTWB.B(367282)) + (!string.IsNullOrEmpty(CurrencyMinor) ? global::A.OTWB.B(367321) + CurrencyMinor + global::A.OTWB.B(6461) : global::A.OTWB.B(367358)) + (!string.IsNullOrEmpty(CurrencyMajorSymbol) ? global::A.OTWB.B(367397) + CurrencyMajorSymbol + global::A.OTWB.B(6461) : global::A.OTWB.B(367446)) + (!string.IsNullOrEmpty(CurrencyMinorSymbol) ? global::A.OTWB.B(367497) + CurrencyMinorSymbol + global::A.OTWB.B(6461) : global::A.OTWB.B(367546)) + (!string.IsNullOrEmpty(CurrencyMajorNameLong) ? global::A.OTWB.B(367597) + CurrencyMajorNameLong + global::A.OTWB.B(6461) : global::A.OTWB.B(367650)) + (!string.IsNullOrEmpty(CurrencyMajorNameShort) ? global::A.OTWB.B(367705) + CurrencyMajorNameShort + global::A.OTWB.B(6461) : global::A.OTWB.B(367760)) + (!string.IsNullOrEmpty(CurrencyMinorNameLong) ? global::A.OTWB.B(367817) + CurrencyMinorNameLong + global::A.OTWB.B(6461) : global::A.OTWB.B(367870)) + (!string.IsNullOrEmpty(CurrencyMinorNameShort) ? global::A.OTWB.B(367925) + CurrencyMinorNameShort + global::A.OTWB.B(6461) : global::A.OTWB.B(367980)) + (CreatedBy == null ? global::A.OTWB.B(15897) : global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461)) + (CreatedOn == null ? global::A.OTWB.B(15957) : global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461)) + (UpdatedBy == null ? global::A.OTWB.B(16017) : global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461)) + (UpdatedOn == null ? global::A.OTWB.B(16077) : global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461)) + global::A.OTWB.B(16108) + IsDeleted.ToString() + global::A.OTWB.B(16137) + SysRowVersion.ToString() + global::A.OTWB.B(6461) + (AddressCountryFK == null ? "" : withParents ? global::A.OTWB.B(237657) + AddressCountryAddressCountryFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : global::A.OTWB.B(237614) + AddressCountryFK.ToString() + global::A.OTWB.B(6461)) + (!string.IsNullOrEmpty(SysRef) ? global::A.OTWB.B(16176) + SysRef + global::A.OTWB.B(6461) : global::A.OTWB.B(16199)) + global::A.OTWB.B(16224);
        }

        /// <summary>
        /// Get Url representation for this class | contains inner double quotes that fail Html Web Requests if not replaced
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");
        }

        ///<summary>
        ///CurrencyFK_AddressCountry : 
        ///[MANY]AddressCountry(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<AddressCountry>> AddressCountryCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.AddressCountry(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbAddressCountry] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_BankAccount : 
        ///[MANY]BankAccount(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<BankAccount>> BankAccountCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.BankAccount(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbBankAccount] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_BankDeposit : 
        ///[MANY]BankDeposit(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<BankDeposit>> BankDepositCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.BankDeposit(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbBankDeposit] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_BankPayment : 
        ///[MANY]BankPayment(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<BankPayment>> BankPaymentCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.BankPayment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbBankPayment] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_BillBoardRate : 
        ///[MANY]BillBoardRate(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<BillBoardRate>> BillBoardRateCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.BillBoardRate(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbBillBoardRate] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        /// <summary>
        /// BillsDet_Currency : [MANY]BillsDet(s) ... [ONE]Currency
        /// </summary>
        /// <param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param> 
        /// <returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<BillDetails>> BillDetailsCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.BillDetails(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbBillDetails] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_BilledCacItem : 
        ///[MANY]BilledCacItem(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<BilledCacItem>> BilledCacItemCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.BilledCacItem(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbBilledCacItem] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_BilledCustomerItem : 
        ///[MANY]BilledCustomerItem(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<BilledCustomerItem>> BilledCustomerItemCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.BilledCustomerItem(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbBilledCustomerItem] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_BilledMeterItem : 
        ///[MANY]BilledMeterItem(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<BilledMeterItem>> BilledMeterItemCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.BilledMeterItem(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbBilledMeterItem] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_BilledPreviousYearsArrears : 
        ///[MANY]BilledPreviousYearsArrears(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<BilledPreviousYearsArrears>> BilledPreviousYearsArrearsCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.BilledPreviousYearsArrears(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbBilledPreviousYearsArrears] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_BilledPropertyItem : 
        ///[MANY]BilledPropertyItem(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<BilledPropertyItem>> BilledPropertyItemCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.BilledPropertyItem(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbBilledPropertyItem] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        /// <summary>
        /// BilledStockItem_Currency : [MANY]BilledStockItem(s) ... [ONE]Currency
        /// </summary>
        /// <param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param> 
        /// <returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<BilledStockItem>> BilledStockItemCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.BilledStockItem(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbBilledStockItem] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_BilledVehicleItem : 
        ///[MANY]BilledVehicleItem(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<BilledVehicleItem>> BilledVehicleItemCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.BilledVehicleItem(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbBilledVehicleItem] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        /// <summary>
        /// BillsItem_Currency : [MANY]BillsItem(s) ... [ONE]Currency
        /// </summary>
        /// <param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param> 
        /// <returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<BillItem>> BillItemCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.BillItem(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbBillItem] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_CollectionType : 
        ///[MANY]CollectionType(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<CollectionType>> CollectionTypeCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.CollectionType(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbCollectionType] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_Contract : 
        ///[MANY]Contract(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<Contract>> ContractCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.Contract(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbContract] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_CorporateFinancialDetails : 
        ///[MANY]CorporateFinancialDetails(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<CorporateFinancialDetails>> CorporateFinancialDetailsCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.CorporateFinancialDetails(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbCorporateFinancialDetails] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_CorporateStaffing : 
        ///[MANY]CorporateStaffing(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<CorporateStaffing>> CorporateStaffingCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.CorporateStaffing(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbCorporateStaffing] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_CourierCharges : 
        ///[MANY]CourierCharges(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<CourierCharges>> CourierChargesCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.CourierCharges(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbCourierCharges] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_CourierChargesPremium : 
        ///[MANY]CourierChargesPremium(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<CourierChargesPremium>> CourierChargesPremiumCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.CourierChargesPremium(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbCourierChargesPremium] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_CourtFilingType : 
        ///[MANY]CourtFilingType(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<CourtFilingType>> CourtFilingTypeCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.CourtFilingType(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbCourtFilingType] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_CustomerBankAccount : 
        ///[MANY]CustomerBankAccount(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<CustomerBankAccount>> CustomerBankAccountCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.CustomerBankAccount(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbCustomerBankAccount] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_CustomsDuty : 
        ///[MANY]CustomsDuty(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<CustomsDuty>> CustomsDutyCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.CustomsDuty(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbCustomsDuty] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_DirectLoanRequest : 
        ///[MANY]DirectLoanRequest(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<DirectLoanRequest>> DirectLoanRequestCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.DirectLoanRequest(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbDirectLoanRequest] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_DonationRequest : 
        ///[MANY]DonationRequest(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<DonationRequest>> DonationRequestCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.DonationRequest(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbDonationRequest] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        /// <summary>
        /// EmployeeBankAccount_Currency : [MANY]EmployeeBankAccount(s) ... [ONE]Currency
        /// </summary>
        /// <param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param> 
        /// <returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<EmployeeBankAccount>> EmployeeBankAccountCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.EmployeeBankAccount(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbEmployeeBankAccount] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_EventsFare : 
        ///[MANY]EventsFare(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<EventsFare>> EventsFareCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.EventsFare(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbEventsFare] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_ExchangeRate : 
        ///[MANY]ExchangeRate(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<ExchangeRate>> ExchangeRateCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.ExchangeRate(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbExchangeRate] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_FADisposals : 
        ///[MANY]FADisposals(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<FADisposals>> FADisposalsCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.FADisposals(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbFADisposals] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_Formq : 
        ///[MANY]Formq(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<Formq>> FormqCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.Formq(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbFormq] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_GLTrans : 
        ///[MANY]GLTrans(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<GLTrans>> GLTransCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.GLTrans(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbGLTrans] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_IceCheck : 
        ///[MANY]IceCheck(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<IceCheck>> IceCheckCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.IceCheck(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbIceCheck] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_IcePayment : 
        ///[MANY]IcePayment(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<IcePayment>> IcePaymentAssessmentCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.IcePayment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbIcePayment] WHERE AssessmentCurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_InspectionTypeFees : 
        ///[MANY]InspectionTypeFees(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<InspectionTypeFees>> InspectionTypeFeesCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.InspectionTypeFees(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbInspectionTypeFees] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_Invoice : 
        ///[MANY]Invoice(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<Invoice>> InvoiceCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.Invoice(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbInvoice] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_InvoiceRequest : 
        ///[MANY]InvoiceRequest(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<InvoiceRequest>> InvoiceRequestCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.InvoiceRequest(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbInvoiceRequest] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_InvoiceRequestQuotes : 
        ///[MANY]InvoiceRequestQuotes(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<InvoiceRequestQuotes>> InvoiceRequestQuotesCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.InvoiceRequestQuotes(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbInvoiceRequestQuotes] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_ItemShipment : 
        ///[MANY]ItemShipment(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<ItemShipment>> ItemShipmentCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.ItemShipment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbItemShipment] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobAccountingTaxFees : 
        ///[MANY]JobAccountingTaxFees(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobAccountingTaxFees>> JobAccountingTaxFeesCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobAccountingTaxFees(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobAccountingTaxFees] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobAdvancePayment : 
        ///[MANY]JobAdvancePayment(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobAdvancePayment>> JobAdvancePaymentCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobAdvancePayment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobAdvancePayment] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobAdvert : 
        ///[MANY]JobAdvert(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobAdvert>> JobAdvertCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobAdvert(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobAdvert] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobAirfare : 
        ///[MANY]JobAirfare(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobAirfare>> JobAirfareCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobAirfare(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobAirfare] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobAllowance : 
        ///[MANY]JobAllowance(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobAllowance>> JobAllowanceCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobAllowance(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobAllowance] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobAuditFees : 
        ///[MANY]JobAuditFees(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobAuditFees>> JobAuditFeesCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobAuditFees(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobAuditFees] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobBandwidth : 
        ///[MANY]JobBandwidth(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobBandwidth>> JobBandwidthCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobBandwidth(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobBandwidth] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobBuild : 
        ///[MANY]JobBuildingInsurance(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobBuildingInsurance>> JobBuildingInsuranceCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobBuildingInsurance(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobBuildingInsurance] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobBuildingMtce : 
        ///[MANY]JobBuildingMtce(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobBuildingMtce>> JobBuildingMtceCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobBuildingMtce(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobBuildingMtce] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobContractPayment : 
        ///[MANY]JobContractPayment(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobContractPayment>> JobContractPaymentCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobContractPayment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobContractPayment] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobCustomsClearanceGoods : 
        ///[MANY]JobCustomsClearance(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobCustomsClearance>> JobCustomsClearanceGoodsCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobCustomsClearance(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobCustomsClearance] WHERE GoodsCurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobCustomsClearance
        ///[MANY]JobCustomsClearance(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobCustomsClearance>> JobCustomsClearanceCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobCustomsClearance(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobCustomsClearance] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobDrivingLicense : 
        ///[MANY]JobDrivingLicense(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobDrivingLicense>> JobDrivingLicenseCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobDrivingLicense(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobDrivingLicense] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobElectricty : 
        ///[MANY]JobElectricty(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobElectricty>> JobElectrictyCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobElectricty(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobElectricty] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobEntertainement : 
        ///[MANY]JobEntertainement(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobEntertainement>> JobEntertainementCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobEntertainement(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobEntertainement] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobEquipmentMtce : 
        ///[MANY]JobEquipmentMtce(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobEquipmentMtce>> JobEquipmentMtceCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobEquipmentMtce(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobEquipmentMtce] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobFuelSupply : 
        ///[MANY]JobFuelSupply(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobFuelSupply>> JobFuelSupplyCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobFuelSupply(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobFuelSupply] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobGenFuel : 
        ///[MANY]JobGenFuel(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobGenFuel>> JobGenFuelCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobGenFuel(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobGenFuel] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobGenMtce : 
        ///[MANY]JobGenMtce(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobGenMtce>> JobGenMtceCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobGenMtce(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobGenMtce] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobHotelStay : 
        ///[MANY]JobHotelStay(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobHotelStay>> JobHotelStayCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobHotelStay(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobHotelStay] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobLegalFees : 
        ///[MANY]JobLegalFees(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobLegalFees>> JobLegalFeesCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobLegalFees(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobLegalFees] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobMedical : 
        ///[MANY]JobMedical(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobMedical>> JobMedicalCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobMedical(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobMedical] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobProfessionalFees : 
        ///[MANY]JobProfessionalFees(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobProfessionalFees>> JobProfessionalFeesCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobProfessionalFees(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobProfessionalFees] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobSoftwareDevelopmentFees : 
        ///[MANY]JobSoftwareDevelopmentFees(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobSoftwareDevelopmentFees>> JobSoftwareDevelopmentFeesCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobSoftwareDevelopmentFees(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobSoftwareDevelopmentFees] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobSoftwareLicenseFees : 
        ///[MANY]JobSoftwareLicenseFees(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobSoftwareLicenseFees>> JobSoftwareLicenseFeesCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobSoftwareLicenseFees(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobSoftwareLicenseFees] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobSupplies : 
        ///[MANY]JobSupplies(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobSupplies>> JobSuppliesCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobSupplies(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobSupplies] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobTax : 
        ///[MANY]JobTax(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobTax>> JobTaxCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobTax(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobTax] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobTelephone : 
        ///[MANY]JobTelephone(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobTelephone>> JobTelephoneCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobTelephone(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobTelephone] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobTradingLicensePermits : 
        ///[MANY]JobTradingLicensePermits(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobTradingLicensePermits>> JobTradingLicensePermitsCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobTradingLicensePermits(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobTradingLicensePermits] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobTraining : 
        ///[MANY]JobTraining(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobTraining>> JobTrainingCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobTraining(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobTraining] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobTransportFare : 
        ///[MANY]JobTransportFare(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobTransportFare>> JobTransportFareCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobTransportFare(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobTransportFare] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobVehicleFuel : 
        ///[MANY]JobVehicleFuel(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobVehicleFuel>> JobVehicleFuelCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobVehicleFuel(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobVehicleFuel] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobVehicleInsurance : 
        ///[MANY]JobVehicleInsurance(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobVehicleInsurance>> JobVehicleInsuranceCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobVehicleInsurance(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobVehicleInsurance] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobVehicleLicense : 
        ///[MANY]JobVehicleLicense(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobVehicleLicense>> JobVehicleLicenseCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobVehicleLicense(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobVehicleLicense] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_JobVehicleMtce : 
        ///[MANY]JobVehicleMtce(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<JobVehicleMtce>> JobVehicleMtceCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.JobVehicleMtce(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbJobVehicleMtce] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_LicensedActivityRate : 
        ///[MANY]LicensedActivityRate(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<LicensedActivityRate>> LicensedActivityRateCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.LicensedActivityRate(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbLicensedActivityRate] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_MedicalHospitalFee : 
        ///[MANY]MedicalHospitalFee(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<MedicalHospitalFee>> MedicalHospitalFeeCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.MedicalHospitalFee(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbMedicalHospitalFee] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_MembershipCategory : 
        ///[MANY]MembershipCategory(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<MembershipCategory>> MembershipCategoryCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.MembershipCategory(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbMembershipCategory] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_MembershipCorporateBilling : 
        ///[MANY]MembershipCorporateBilling(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<MembershipCorporateBilling>> MembershipCorporateBillingCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.MembershipCorporateBilling(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbMembershipCorporateBilling] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_MembershipNoncorporateBilling : 
        ///[MANY]MembershipNoncorporateBilling(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<MembershipNoncorporateBilling>> MembershipNoncorporateBillingCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.MembershipNoncorporateBilling(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbMembershipNoncorporateBilling] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_NfcCard : 
        ///[MANY]NfcCard(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<NfcCard>> NfcCardCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.NfcCard(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbNfcCard] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_NuisanceType : 
        ///[MANY]NuisanceType(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<NuisanceType>> NuisanceTypeCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.NuisanceType(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbNuisanceType] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_OnlineJob : 
        ///[MANY]OnlineJob(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<OnlineJob>> OnlineJobCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.OnlineJob(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbOnlineJob] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_ParkingZoneRate : 
        ///[MANY]ParkingZoneRate(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<ParkingZoneRate>> ParkingZoneRateCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.ParkingZoneRate(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbParkingZoneRate] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_PayHistoryPreviousYearsArrears : 
        ///[MANY]PayHistoryPreviousYearsArrears(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<PayHistoryPreviousYearsArrears>> PayHistoryPreviousYearsArrearsCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.PayHistoryPreviousYearsArrears(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbPayHistoryPreviousYearsArrears] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        /// <summary>
        /// PayItem_Currency : [MANY]PayItem(s) ... [ONE]Currency
        /// </summary>
        /// <param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param> 
        /// <returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<PayItem>> PayItemCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.PayItem(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbPayItem] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_PayItemSchedule : 
        ///[MANY]PayItemSchedule(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<PayItemSchedule>> PayItemScheduleCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.PayItemSchedule(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbPayItemSchedule] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_PayrollFiling : 
        ///[MANY]PayrollFiling(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<PayrollFiling>> PayrollFilingCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.PayrollFiling(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbPayrollFiling] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_PgPayment : 
        ///[MANY]PgPayment(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<PgPayment>> PgPaymentCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.PgPayment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbPgPayment] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_PlotOwnershipChange : 
        ///[MANY]PlotOwnershipChange(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<PlotOwnershipChange>> PlotOwnershipChangeCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.PlotOwnershipChange(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbPlotOwnershipChange] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_PrepaidParking : 
        ///[MANY]PrepaidParking(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<PrepaidParking>> PrepaidParkingCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.PrepaidParking(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbPrepaidParking] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_PropertyOwnershipChange : 
        ///[MANY]PropertyOwnershipChange(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<PropertyOwnershipChange>> PropertyOwnershipChangeCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.PropertyOwnershipChange(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbPropertyOwnershipChange] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_RouteFare : 
        ///[MANY]RouteFare(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<RouteFare>> RouteFareCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.RouteFare(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbRouteFare] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_Shipment : 
        ///[MANY]Shipment(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<Shipment>> ShipmentCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.Shipment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbShipment] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_ShipmentItemsInitial : 
        ///[MANY]ShipmentItems(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<ShipmentItems>> ShipmentItemsInitialCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.ShipmentItems(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbShipmentItems] WHERE InitialCurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_ShipmentItemsPurchase : 
        ///[MANY]ShipmentItems(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<ShipmentItems>> ShipmentItemsPurchaseCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.ShipmentItems(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbShipmentItems] WHERE PurchaseCurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_ShipmentItemsCharges : 
        ///[MANY]ShipmentItemsCharges(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<ShipmentItemsCharges>> ShipmentItemsChargesCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.ShipmentItemsCharges(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbShipmentItemsCharges] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_SparepartPrice : 
        ///[MANY]SparepartPrice(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<SparepartPrice>> SparepartPriceCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.SparepartPrice(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbSparepartPrice] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_StaffLoanDetail : 
        ///[MANY]StaffLoanDetail(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<StaffLoanDetail>> StaffLoanDetailCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.StaffLoanDetail(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbStaffLoanDetail] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_StaffLoanRepayment : 
        ///[MANY]StaffLoanRepayment(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<StaffLoanRepayment>> StaffLoanRepaymentCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.StaffLoanRepayment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbStaffLoanRepayment] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_StaffLoanRepmt : 
        ///[MANY]StaffLoanRepmt(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<StaffLoanRepmt>> StaffLoanRepmtCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.StaffLoanRepmt(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbStaffLoanRepmt] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_StaffLoanRequest : 
        ///[MANY]StaffLoanRequest(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<StaffLoanRequest>> StaffLoanRequestCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.StaffLoanRequest(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbStaffLoanRequest] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_StampDutyPayments : 
        ///[MANY]StampDutyPayments(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<StampDutyPayments>> StampDutyPaymentsCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.StampDutyPayments(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbStampDutyPayments] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_SubscriptionPricing : 
        ///[MANY]SubscriptionPricing(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<SubscriptionPricing>> SubscriptionPricingCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.SubscriptionPricing(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbSubscriptionPricing] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_TaxAuditDetails : 
        ///[MANY]TaxAuditDetails(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<TaxAuditDetails>> TaxAuditDetailsCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.TaxAuditDetails(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbTaxAuditDetails] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_TaxAuditProcessingAssessment : 
        ///[MANY]TaxAuditProcessingAssessment(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<TaxAuditProcessingAssessment>> TaxAuditProcessingAssessmentCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.TaxAuditProcessingAssessment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbTaxAuditProcessingAssessment] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_TaxFilingDetails : 
        ///[MANY]TaxFilingDetails(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<TaxFilingDetails>> TaxFilingDetailsCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.TaxFilingDetails(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbTaxFilingDetails] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_TaxFilingPayments : 
        ///[MANY]TaxFilingPayments(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<TaxFilingPayments>> TaxFilingPaymentsCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.TaxFilingPayments(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbTaxFilingPayments] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_TaxFilingProcessingAssessment : 
        ///[MANY]TaxFilingProcessingAssessment(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<TaxFilingProcessingAssessment>> TaxFilingProcessingAssessmentCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.TaxFilingProcessingAssessment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbTaxFilingProcessingAssessment] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_TaxFilingProcessingPayments : 
        ///[MANY]TaxFilingProcessingPayments(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<TaxFilingProcessingPayments>> TaxFilingProcessingPaymentsCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.TaxFilingProcessingPayments(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbTaxFilingProcessingPayments] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_TopupGloTrans : 
        ///[MANY]TopupGloTrans(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<TopupGloTrans>> TopupGloTransCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.TopupGloTrans(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbTopupGloTrans] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_TrafficViolationCharge : 
        ///[MANY]TrafficViolationCharge(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<TrafficViolationCharge>> TrafficViolationChargeCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.TrafficViolationCharge(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbTrafficViolationCharge] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_Vacancylocation : 
        ///[MANY]Vacancylocation(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<Vacancylocation>> VacancylocationCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.Vacancylocation(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbVacancylocation] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_VatCollection : 
        ///[MANY]VatCollection(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<VatCollection>> VatCollectionCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.VatCollection(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbVatCollection] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_VatFiling : 
        ///[MANY]VatFiling(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<VatFiling>> VatFilingCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.VatFiling(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbVatFiling] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_VatIn : 
        ///[MANY]VatIn(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<VatIn>> VatInCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.VatIn(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbVatIn] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_VatOut : 
        ///[MANY]VatOut(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<VatOut>> VatOutCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.VatOut(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbVatOut] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_VatRemittance : 
        ///[MANY]VatRemittance(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<VatRemittance>> VatRemittanceCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.VatRemittance(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbVatRemittance] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_Vehicle : 
        ///[MANY]Vehicle(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<Vehicle>> VehicleCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.Vehicle(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbVehicle] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_VehicleHackneyFee : 
        ///[MANY]VehicleHackneyFee(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<VehicleHackneyFee>> VehicleHackneyFeeCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.VehicleHackneyFee(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbVehicleHackneyFee] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_VehicleLicenseFee : 
        ///[MANY]VehicleLicenseFee(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<VehicleLicenseFee>> VehicleLicenseFeeCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.VehicleLicenseFee(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbVehicleLicenseFee] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_VehicleModel : 
        ///[MANY]VehicleModel(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<VehicleModel>> VehicleModelCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.VehicleModel(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbVehicleModel] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_VehicleOwnershipChange : 
        ///[MANY]VehicleOwnershipChange(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<VehicleOwnershipChange>> VehicleOwnershipChangeCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.VehicleOwnershipChange(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbVehicleOwnershipChange] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_VehicleOwnershipChangeFee : 
        ///[MANY]VehicleOwnershipChangeFee(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<VehicleOwnershipChangeFee>> VehicleOwnershipChangeFeeCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.VehicleOwnershipChangeFee(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbVehicleOwnershipChangeFee] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_VehicleParkingRate : 
        ///[MANY]VehicleParkingRate(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<VehicleParkingRate>> VehicleParkingRateCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.VehicleParkingRate(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbVehicleParkingRate] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_VehicleRoadWorthinessFee : 
        ///[MANY]VehicleRoadWorthinessFee(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<VehicleRoadWorthinessFee>> VehicleRoadWorthinessFeeCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.VehicleRoadWorthinessFee(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbVehicleRoadWorthinessFee] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_VehicleTestFee : 
        ///[MANY]VehicleTestFee(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<VehicleTestFee>> VehicleTestFeeCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.VehicleTestFee(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbVehicleTestFee] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_WhtDeduction : 
        ///[MANY]WhtDeduction(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<WhtDeduction>> WhtDeductionCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.WhtDeduction(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWhtDeduction] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_WhtRemittance : 
        ///[MANY]WhtRemittance(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<WhtRemittance>> WhtRemittanceCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.WhtRemittance(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWhtRemittance] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_WhtCollection : 
        ///[MANY]WhtCollection(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<WhtCollection>> WhtCollectionCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.WhtCollection(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWhtCollection] WHERE CurrencyFK = @EntryID" + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_WsGlobalPayTrans : 
        ///[MANY]WsGlobalPayTrans(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<WsGlobalPayTrans>> WsGlobalPayTransCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.WsGlobalPayTrans(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsGlobalPayTrans] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_WsElvedorPayTrans : 
        ///[MANY]WsElvedorPayTrans(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<WsElvedorPayTrans>> WsElvedorPayTransCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.WsElvedorPayTrans(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsElvedorPayTrans] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        ///<summary>
        ///CurrencyFK_WsSynenexCppTrans : 
        ///[MANY]WsSynenexCppTrans(s) : [ONE]Currency
        ///</summary>
        ///<param name="sqlFilter"> SQL WHERE clause that should be added to filter the objects retrieved </param >
        ///<returns>List of objects referenced by this Currency</returns>
        public virtual async Task<ICollection<WsSynenexCppTrans>> WsSynenexCppTransCurrencyFKs(string sqlFilter = "")
        {
            var theRemoteObject = DTO.WsSynenexCppTrans(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsSynenexCppTrans] WHERE CurrencyFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            return theRemoteObject;
        }

        /// <summary>
        /// [ONE]AddressCountryAddressCountryFK : [MANY]Currency ... [ONE] AddressCountry
        /// Will return an instance of AddressCountry instance (or null) for the listed object
        /// </summary> 
        [ForeignKey("AddressCountryFK")]
        [InverseProperty("CurrencyAddressCountryFKs")]
        public virtual AddressCountry AddressCountryAddressCountryFK
        {
            get
            {
                return AddressCountryFK == null ? null : (_AddressCountryAddressCountryFK ?? (_AddressCountryAddressCountryFK = DTO.AddressCountry_X(global::A.OTWB.B(238294) + AddressCountryFK.ToString()).FirstOrDefault()));
            }
        }
        private AddressCountry _AddressCountryAddressCountryFK;


        /// <summary>
        /// Use this function to get list of all entries in Currency
        /// </summary>
        /// <param name="search">A search string to search the whole Currency (use with paging)</param>
        /// <param name="pageNo">The page number to return (use with paging)</param>
        /// <param name="pageSize">The number of items to return per page (use with paging)</param>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Use this function to get the first entry in Currency
        /// </summary>
        /// <param name="id">Some identifier for this object</param>
        /// <param name="search">A search string to search the whole Currency (use with paging)</param>
        public static string RowFirst(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Use this function to get the last entry in Currency
        /// </summary>
        /// <param name="id">Some identifier for this object</param>
        /// <param name="search">A search string to search the whole Currency (use with paging)</param>
        public static string RowLast(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Use this function to get the entry in Currency before the given id
        /// </summary>
        /// <param name="id">The 'entryID' of the Currency whose previous entry you are interesed in</param>
        /// <param name="search">A search string to search the whole Currency (use with paging)</param>
        public static string RowPrevious(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Use this function to get the entry in Currency after the given id
        /// </summary>
        /// <param name="id">The 'entryID' of the Currency whose next entry you are interested in</param>
        /// <param name="search">A search string to search the whole Currency (use with paging)</param>
        public static string RowNext(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + Utils.valNull(search) + global::A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public string AbbreviatedDescription { get; set; }
        public int? AddressCountryFK { get { return _AddressCountryFK; } set { _AddressCountryFK = value; } }
        public string Code { get { return _Code; } set { _Code = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public string CurrencyMajor { get { return _CurrencyMajor; } set { _CurrencyMajor = value; } }
        public string CurrencyMajorNameLong { get { return _CurrencyMajorNameLong; } set { _CurrencyMajorNameLong = value; } }
        public string CurrencyMajorNameShort { get { return _CurrencyMajorNameShort; } set { _CurrencyMajorNameShort = value; } }
        public string CurrencyMajorSymbol { get { return _CurrencyMajorSymbol; } set { _CurrencyMajorSymbol = value; } }
        public string CurrencyMinor { get { return _CurrencyMinor; } set { _CurrencyMinor = value; } }
        public string CurrencyMinorNameLong { get { return _CurrencyMinorNameLong; } set { _CurrencyMinorNameLong = value; } }
        public string CurrencyMinorNameShort { get { return _CurrencyMinorNameShort; } set { _CurrencyMinorNameShort = value; } }
        public string CurrencyMinorSymbol { get { return _CurrencyMinorSymbol; } set { _CurrencyMinorSymbol = value; } }
        public string CurrencyName { get { return _CurrencyName; } set { _CurrencyName = value; } }
        public string Description { get; set; }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public static string SysDataSP { get; set; }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public bool HasValue { get; set; }
    }
}
