using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbAddressCountry", Schema = "dbo")]
    public partial class AddressCountry
    {
        #region DataElement Properties

        #if REPEAT // built in AddressCountry.Main.cs
        [Key]
		public System.Int32 EntryID {get; set;}
		public System.String CountryName {get; set;}
		public System.String OfficialLanguage {get; set;}
		public System.Nullable<Int32> CurrencyFK {get; set;}
		public System.Nullable<Byte> TimezoneFromGMT {get; set;}
		public System.Nullable<Int16> PhoneCountryCode {get; set;}
		public System.Nullable<Int32> CreatedBy {get; set;}
		public System.Nullable<DateTime> CreatedOn {get; set;}
		public System.Nullable<Int32> UpdatedBy {get; set;}
		public System.Nullable<DateTime> UpdatedOn {get; set;}
		public Boolean IsDeleted {get; set;}
		public System.Int64 SysRowVersion {get; set;}
		public System.String SysRef {get; set;}
        #endif
        
        #endregion

        #region Standard ToString methods

        public string _ModelName {
            get {
                return "AddressCountry";
            }
        }
        public string _TableName {
            get {
                return "tbAddressCountry";
            }
        }
        public string _SelectSQL{
            get { 
              return "exec AddressCountry_Select"; 
            }
        }
        /// <summary>
        ///  Returns a string containing all property values, for a given row.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("ScreenRef/?EntryID=,", "{")
                                                    .Replace("'AddressCountry', { '", "ScreenRef/?EntryID=,")
                                                    .Replace(", ", "");
          
        }
        /// <summary>
        ///  Returns a string containing all property values, for a given row, ready to turn into a Json object in javascript.
        ///  Behaves similar to ToString, but with a few additions.
        /// </summary>
        public string ToStringJson(Boolean  withParents = true){
            
            return this.ToStringUrlParameters(withParents).Replace("ScreenRef/?EntryID=,", "{")
                                                           .Replace("'AddressCountry', { '", "ScreenRef/?EntryID=,")
                                                           .Replace(", '),", "")
                                                           .Replace(", 'RowVersion' : []", "")
                                                           .Replace(", '},", "}");
        }
        
        /// <summary>
        ///  Returns a string containing the values of properties in the object, as a query string, with all null values ignored.
        /// </summary>
        public string ToStringUrlParameters(Boolean withParents = false)
        {
           
            return "ScreenRef/?EntryID=," + 
                (EntryID >= 1 ? "&n_11=" + EntryID.ToString() + ", " : "") + 
                (string.IsNullOrEmpty(CountryName) ? "" : "&n_1608=" +  CountryName + ", ") +
                (string.IsNullOrEmpty(OfficialLanguage) ? "" : "&n_1609=" +  OfficialLanguage + ", ") +
                (CurrencyFK == null ? "" : withParents ? "&n_10={" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "}, " : "&n_10=" + CurrencyFK.ToString() + ", " ) +
                (TimezoneFromGMT == null ? "" : "&n_1610=" + TimezoneFromGMT.ToString() + ", ") +
                (PhoneCountryCode == null ? "" : "&n_1258=" + PhoneCountryCode.ToString() + ", ") +
                (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + ", ") +
                (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + ", ") +
                (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + ", ") +
                (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + ", ") +
                "&IsDeleted=" + IsDeleted.ToString() + ", " +
                "&SysRowVersion=" + SysRowVersion.ToString() + ", " +
                (string.IsNullOrEmpty(SysRef) ? "" : " SysRef=" +  SysRef + ", ") +
               "SysDataSP=AddressCountry," ;
            
        }

        public string ToStringUrl()
        {

            return this.ToStringUrlParameters(false).Replace("ScreenRef/?EntryID=,", "")
                                                    .Replace("SysDataSP=AddressCountry,", "")
                                                    .Replace(", ", "");
        }

        
        #endregion

        #region Member table Collection-properties

        #if REPEAT // built in AddressCountry.Main.cs
        public virtual async Task<ICollection<AddressBookCustomer>> AddressBookCustomerAddressCountryFKs(string sqlFilter = "")
        {
            return await DTO.AddressBookCustomer_X(sqlFilter + "&Custom_54=" + EntryID.ToString());
        }
        public virtual async Task<ICollection<AddressBookEmployee>> AddressBookEmployeeAddressCountryFKs(string sqlFilter = "")
        {
            return await DTO.AddressBookEmployee_X(sqlFilter + "&Custom_6=" + EntryID.ToString());
        }
        public virtual async Task<ICollection<AddressBookUser>> AddressBookUserAddressCountryFKs(string sqlFilter = "")
        {
            return await DTO.AddressBookUser_X(sqlFilter + "&Custom_2=" + EntryID.ToString());
        }
        public virtual async Task<ICollection<AddressLocation>> AddressLocationAddressCountryFKs(string sqlFilter = "")
        {
            return await DTO.AddressLocation_X(sqlFilter + "&Custom_36=" + EntryID.ToString());
        }
        public virtual async Task<ICollection<AddressState>> AddressStateAddressCountryFKs(string sqlFilter = "")
        {
            return await DTO.AddressState_X(sqlFilter + "&Custom_45=" + EntryID.ToString());
        }
        public virtual async Task<ICollection<Bank>> BankAddressCountryFKs(string sqlFilter = "")
        {
            return await DTO.Bank_X(sqlFilter + "&Custom_24=" + EntryID.ToString());
        }
        public virtual async Task<ICollection<Corporate>> CorporateIncorporationCountrys(string sqlFilter = "")
        {
            return await DTO.Corporate_X(sqlFilter + "&Custom_1497=" + EntryID.ToString());
        }
        public virtual async Task<ICollection<Currency>> CurrencyAddressCountryFKs(string sqlFilter = "")
        {
            return await DTO.Currency_X(sqlFilter + "&Custom_22=" + EntryID.ToString());
        }
        public virtual async Task<ICollection<CustomerPhone>> CustomerPhonePhoneCountryCodeFKs(string sqlFilter = "")
        {
            return await DTO.CustomerPhone_X(sqlFilter + "&Custom_1211=" + EntryID.ToString());
        }
        public virtual async Task<ICollection<CustomsDuty>> CustomsDutySourceCountryFKs(string sqlFilter = "")
        {
            return await DTO.CustomsDuty_X(sqlFilter + "&Custom_1434=" + EntryID.ToString());
        }
        public virtual async Task<ICollection<IdentificationType>> IdentificationTypeIssueCountryFKs(string sqlFilter = "")
        {
            return await DTO.IdentificationType_X(sqlFilter + "&Custom_1142=" + EntryID.ToString());
        }
        public virtual async Task<ICollection<Noncorporate>> NoncorporateNationalitys(string sqlFilter = "")
        {
            return await DTO.Noncorporate_X(sqlFilter + "&Custom_1139=" + EntryID.ToString());
        }
        public virtual async Task<ICollection<Noncorporate>> NoncorporatePhoneCountryCodeFKs(string sqlFilter = "")
        {
            return await DTO.Noncorporate_X(sqlFilter + "&Custom_1134=" + EntryID.ToString());
        }
        public virtual async Task<ICollection<NoncorporateDrivingLicense>> NoncorporateDrivingLicenseAddressCountryFKs(string sqlFilter = "")
        {
            return await DTO.NoncorporateDrivingLicense_X(sqlFilter + "&Custom_26=" + EntryID.ToString());
        }
        public virtual async Task<ICollection<NoncorporatePassport>> NoncorporatePassportAddressCountryFKs(string sqlFilter = "")
        {
            return await DTO.NoncorporatePassport_X(sqlFilter + "&Custom_3=" + EntryID.ToString());
        }
        public virtual async Task<ICollection<ShipmentItems>> ShipmentItemsSourceCountrys(string sqlFilter = "")
        {
            return await DTO.ShipmentItems_X(sqlFilter + "&Custom_1330=" + EntryID.ToString());
        }
        public virtual async Task<ICollection<TaxAuthority>> TaxAuthorityAddressCountryFKs(string sqlFilter = "")
        {
            return await DTO.TaxAuthority_X(sqlFilter + "&Custom_29=" + EntryID.ToString());
        }
        public virtual async Task<ICollection<VesselFlag>> VesselFlagFlagFKs(string sqlFilter = "")
        {
            return await DTO.VesselFlag_X(sqlFilter + "&Custom_1283=" + EntryID.ToString());
        }
        #endif
        #endregion
        
        #region Foreign Key Single table lookup-properties

        private Currency _CurrencyCurrencyFK;
        

        #if REPEAT // built in AddressCountry.Main.cs
        [ForeignKey("CurrencyFK")]
        [InverseProperty("AddressCountryCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                 
                return (!this.CurrencyFK.HasValue) ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).FirstOrDefault());
            }
        }
        #endif
        #endregion
        
        #region Base CRUD Table functions.

        #if REPEAT // built in AddressCountry.Main.cs
        private static string SysDataSP = "AddressCountry";
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"exec " + SysDataSP + @"_Select " 
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + @", '" 
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + @"', " 
                + ErpWeb.Services.MyCode.Utils.valNull(search) + @", '" 
                + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"', '" 
                + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"'";
        }
        public static string RowFirst(int id, string search = "")
        {
            return @"exec " + SysDataSP + @"_Select " 
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + @", '" 
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + @"', " 
                + ErpWeb.Services.MyCode.Utils.valNull(search) + @", ""RowFirst"", '" 
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"'";
        }
        public static string RowLast(int id, string search = "")
        {
            return @"exec " + SysDataSP + @"_Select " 
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + @", '" 
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + @"', " 
                + ErpWeb.Services.MyCode.Utils.valNull(search) + @", ""RowLast"", '" 
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"'";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"exec " + SysDataSP + @"_Select " 
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + @", '" 
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + @"', " 
                + ErpWeb.Services.MyCode.Utils.valNull(search) + @", ""RowPrevious"", '" 
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"'";
        }
        public static string RowNext(int id, string search = "")
        {
            return @"exec " + SysDataSP + @"_Select " 
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + @", '" 
                + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + @"', " 
                + ErpWeb.Services.MyCode.Utils.valNull(search) + @", ""RowNext"", '" 
                + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"'";
        }

        #endregion
    }
    public partial class AddressCountry_Search
    {
        #region Vars and Props

        private string _SysDataSP = "AddressCountry";

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        //Elements;
        #if REPEAT // built in AddressCountry_Search.cs
        public System.Int32? EntryID_1 {get; set;}
        public System.Int32? EntryID_2 {get; set;}
        #endif

        #if REPEAT // built in AddressCountry_Search.cs
        public string CountryName_1 {get; set;}
        public string CountryName_2 {get; set;}
        #endif

        #if REPEAT // built in AddressCountry_Search.cs
        public string OfficialLanguage_1 {get; set;}
        public string OfficialLanguage_2 {get; set;}
        #endif

        #if REPEAT // built in AddressCountry_Search.cs
        public System.Int32? CurrencyFK_1 {get; set;}
        public System.Int32? CurrencyFK_2 {get; set;}
        #endif

        #if REPEAT // built in AddressCountry_Search.cs
        public System.Byte? TimezoneFromGMT_1 {get; set;}
        public System.Byte? TimezoneFromGMT_2 {get; set;}
        #endif

        #if REPEAT // built in AddressCountry_Search.cs
        public System.Int16? PhoneCountryCode_1 {get; set;}
        public System.Int16? PhoneCountryCode_2 {get; set;}
        #endif

        #endregion

        #region Constructors

        public AddressCountry_Search()
        {
        }
        #endregion

        #region Search funcion

        #if REPEAT // built in AddressCountry_Search.cs
        public string Search()
        {
            return @"exec " + SysDataSP + @"_Select " + 
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + @", '" + 
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'" +
                (EntryID_1 == null ? "" : ", @EntryID_1 = '" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + "'") +
                (EntryID_2 == null ? "" : ", @EntryID_2 = '" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + "'") +
                (CountryName_1 == null ? "" : ", @CountryName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CountryName_1, false)) +
                (OfficialLanguage_1 == null ? "" : ", @OfficialLanguage_1 = " + ErpWeb.Services.MyCode.Utils.valNull(OfficialLanguage_1, false)) +
                (CurrencyFK_1 == null ? "" : ", @CurrencyFK_1 = '" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true) + "'") +
                (CurrencyFK_2 == null ? "" : ", @CurrencyFK_2 = '" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true) + "'") +
                (TimezoneFromGMT_1 == null ? "" : ", @TimezoneFromGMT_1 = '" + ErpWeb.Services.MyCode.Utils.valNull(TimezoneFromGMT_1.ToString(), true) + "'") +
                (TimezoneFromGMT_2 == null ? "" : ", @TimezoneFromGMT_2 = '" + ErpWeb.Services.MyCode.Utils.valNull(TimezoneFromGMT_2.ToString(), true) + "'") +
                (PhoneCountryCode_1 == null ? "" : ", @PhoneCountryCode_1 = '" + ErpWeb.Services.MyCode.Utils.valNull(PhoneCountryCode_1.ToString(), true) + "'") +
                (PhoneCountryCode_2 == null ? "" : ", @PhoneCountryCode_2 = '" + ErpWeb.Services.MyCode.Utils.valNull(PhoneCountryCode_2.ToString(), true) + "'");
        }
        #endif
        #endregion
    }
}
